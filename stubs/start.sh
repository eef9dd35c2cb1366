#!/usr/bin/env bash
# Starts the stand-in servers on 127.0.0.1 and waits until each answers: RabbitMQ (5672), the
# socket service (3100, socket/server.js) and nginx as the distribution server (8080).
set -e
here=$(cd "$(dirname "$0")" && pwd)
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

export RABBITMQ_NODE_IP_ADDRESS=127.0.0.1 ERL_EPMD_ADDRESS=127.0.0.1
export RABBITMQ_SERVER_ADDITIONAL_ERL_ARGS="-kernel inet_dist_use_interface {127,0,0,1}"
export RABBITMQ_CTL_ERL_ARGS="$RABBITMQ_SERVER_ADDITIONAL_ERL_ARGS"
listening 5672 || (rabbitmq-server > /tmp/kkmagent-rabbitmq.log 2>&1 &)
for _ in $(seq 60); do rabbitmqctl await_startup > /dev/null 2>&1 && break; sleep 1; done
rabbitmqctl await_startup > /dev/null

if ! listening 3100; then
    [ -d "$here/socket/node_modules" ] || npm ci --prefix "$here/socket" > /dev/null
    (node "$here/socket/server.js" > /tmp/kkmagent-socket.log 2>&1 &)
fi
listening 8080 || nginx -p "$here/" -c nginx.conf

for port in 3100 8080; do
    for _ in $(seq 50); do listening $port && break; sleep 0.2; done
    listening $port
done
